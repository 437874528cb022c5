/*
 * Holds one authority category's row for a list: its type, description, tab name and selected,
 * data-present and visible flags, each set through the base class's Field helper.
 */
using System;
using WellaRio.CommonCode;

namespace TOAAddInGlobals.Models
{
    public class AuthorityListData : BaseDataClass
    {
        private AuthorityType m_AuthorityType = AuthorityType.None;
        private string m_AuthorityDescription = "";
        private string m_TabName = "";

        private bool m_Selected;
        private bool m_DataExists;
        private bool m_Visible;

        public AuthorityListData()
        {
        }

        /// <summary>
        /// Both strings are trimmed, so null arguments throw; IsModified is cleared last so the new
        /// object ends unmodified whatever the setters did to it.
        /// </summary>
        public AuthorityListData(AuthorityType authorityType, string authorityDescription, string tabName,
            bool dataExists, bool pageVisible)
        {
            AuthorityType = authorityType;
            AuthorityDescription = authorityDescription.Trim();
            TabName = tabName.Trim();

            DataExists = dataExists;
            Visible = pageVisible;
            IsModified = false;
        }

        public bool Selected
        {
            get => m_Selected;
            set => Field(ref m_Selected, value);
        }

        public bool DataExists
        {
            get => m_DataExists;
            set => Field(ref m_DataExists, value);
        }

        public bool Visible
        {
            get => m_Visible;
            set => Field(ref m_Visible, value);
        }

        public AuthorityType AuthorityType
        {
            get => m_AuthorityType;
            set => Field(ref m_AuthorityType, value);
        }

        public string AuthorityDescription
        {
            get => m_AuthorityDescription;
            // Trims every assigned value, so null throws.
            set => Field(ref m_AuthorityDescription, value.Trim());
        }

        public string TabName
        {
            get => m_TabName;
            // Stores the trimmed value behind a TabPage prefix on each assignment, so callers pass
            // only the suffix: tabName " Cases " becomes "TabPageCases".
            set => Field(ref m_TabName, "TabPage" + value.Trim());
        }

        public override string ToString()
        {
            return AuthorityDescription;
        }
    }
}
