/*
 * Pairs an authority name with a category id and a flag marking custom authorities; list controls
 * show AuthorityName.
 */
using System;

namespace TOAAddInGlobals.Models
{
    public class AuthorityCategoryData
    {
        private const int HardCodeOffset = 100;

        public AuthorityCategoryData()
        {
        }

        /// <summary>
        /// Trims authorityName, so a null name throws; assigning AuthorityName directly later does
        /// not trim.
        /// </summary>
        public AuthorityCategoryData(string authorityName, int categoryId, bool customAuthority = false)
        {
            AuthorityName = authorityName.Trim();
            CategoryId = categoryId;
            CustomAuthority = customAuthority;
        }

        public int Id { get; set; }
        public int CategoryId { get; set; }
        public string AuthorityName { get; set; } = "";

        public bool CustomAuthority { get; set; }

        public override string ToString()
        {
            return AuthorityName;
        }
    }
}
