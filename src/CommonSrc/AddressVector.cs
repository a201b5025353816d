/*
 * Holds a list of address patterns and tests addresses against them. The string constructor splits
 * its input on semicolons, commas and line breaks and drops blank pieces. ToString joins the
 * entries back with "; ". MatchAddress turns each stored entry into an anchored, case-insensitive
 * regular expression in which '*' stands for any run of printable non-space ASCII characters, and
 * it stops at the first entry that matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;

namespace ER.Shared.Settings
{
    [CollectionDataContract(Namespace = "http://www.calnelia.com")]
    public class AddressVector : List<string>
    {
        public AddressVector()
        {
        }
        
        public AddressVector(string strData)
        {
            // split address :
            string[] splited = strData.Split(new char[] { ';', ',', '\n', '\r' });
            foreach (string elem in splited)
            {
                // trim down :
                string trimmed = elem.Trim();
                // Blank pieces are dropped, such as those left between ";;" or inside "\r\n".
                if (trimmed != null && trimmed.Length > 0)
                    this.Add(trimmed);
            }
        }
        public AddressVector(IEnumerable<string> addresses)
            : base(addresses)
        {
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            foreach (string elem in this)
            {
                string trimmed = elem.Trim();
                // Entries added through the sequence constructor or Add are not trimmed on entry,
                // so blank ones are skipped here and the others are trimmed on output.
                if (trimmed.Length < 1)
                    continue;
                
                if (result.Length > 0)
                    result.Append("; ");

                result.Append(trimmed);
            }
            return result.ToString();
        }

        public bool MatchAddress(IEnumerable<string> addresses)
        {
            // A null list gives false, and so does an empty one.
            if (addresses == null)
                return false;

            foreach (string elem in addresses)
            {
                if (MatchAddress(elem) == true)
                    return true;
            }
            return false;
        }

        public bool MatchAddress(string strAddress)
        {
            // An empty vector matches nothing, so this returns false.
            foreach (string elem in this)
            {
                // Regex.Escape turns '*' into "\*", and that is replaced by a lazy run of
                // characters 0x21–0x7E. For example, the entry "ab*" matches "abc" and "ab" but
                // not "ab c", because space is outside the range.
                string escapedAddress = Regex.Escape(elem).Replace("\\*", "[\\x21-\\x7e]*?").Insert(0, "^");
                // The '^' and '$' anchors make the pattern match the whole address, not a
                // substring of it.
                Regex regEx = new Regex(escapedAddress.Insert(escapedAddress.Length, "$"), RegexOptions.IgnoreCase);
                if (regEx.Match(strAddress).Success == true)
                    return true;
            }
            return false;
        }
    }
}
