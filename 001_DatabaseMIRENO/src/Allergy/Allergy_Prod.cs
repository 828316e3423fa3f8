/*
 * Holds a product's id and name together with its molecules, each a MolClass that carries the
 * molecule and its substance classes; it has no database access of its own.
 */
using System;
using System.Collections.Generic;

namespace Allergy
{
    public class Allergy_Prod
    {
        private Int32 m_Id;
        private String m_Name;
        private List<MolClass> m_MC;


        public Int32 ID
        {
            get { return this.m_Id; }
            set { this.m_Id = value; }
        }

        public String NAME
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// The setter stores the list as given, without copying it.
        /// </summary>
        public List<MolClass> MolClasses
        {
            get { return this.m_MC; }
            set { this.m_MC = value; }
        }

        public Allergy_Prod(Int32 id, String name, List<MolClass> mc)
        {
            ID = id;
            NAME = name;
            MolClasses = mc;
        }
    }
}
