/*
 * Immutable pair of an integer id and a display name, set once by the constructor and read through
 * internal getters. CCombo.ComboSet and ComboCodeNameSet take lists of these, showing Name in the
 * box and storing Id as the item's code.
 */
using System.Windows.Forms;

namespace Solnelor.Struct
{
    //**********************************************************************
    /// <summary>
    /// CCode Help
    /// </summary>
    //**********************************************************************
    class CCodeTblList
    {
        /// <summary>
        /// Cost Code
        /// </summary>
        private int m_Id;

        /// <summary>
        /// Name
        /// </summary>
        private string m_Name;

        internal int Id
        {
            get { return m_Id; }
        }
        internal string Name
        {
            get { return m_Name; }
        }

        //**********************************************************************
        /// <summary>
        /// Constractor define
        /// </summary>
        /// <param name="Id">COstCode</param>
        /// <param name="Name">Name</param>
        //**********************************************************************
        internal CCodeTblList(int Id, string Name)
        {
            m_Id = Id;
            m_Name = Name;
        }
    }
}
