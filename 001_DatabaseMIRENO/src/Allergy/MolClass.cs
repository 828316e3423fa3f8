/*
 * Pairs one GDDBMol molecule with its list of SubClass entries, storing both as given;
 * Allergy_Prod keeps a list of these pairs.
 */
using System.Collections.Generic;

namespace Allergy
{
    public class MolClass
    {
        private GDDBMol m_GM;
        private List<SubClass> m_SC;

        public GDDBMol Molecule
        {
            get { return this.m_GM; }
            set { this.m_GM = value; }
        }

        public List<SubClass> SubClasses
        {
            get { return this.m_SC; }
            set { this.m_SC = value; }
        }

        public MolClass(GDDBMol gm, List<SubClass> sc)
        {
            Molecule = gm;
            SubClasses = sc;
        }
    }
}
