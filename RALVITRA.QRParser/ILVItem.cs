/*
 * Serializes a tag-length-value item as a string of ID, two-digit length and value. When sub-items
 * are present, their own serialized forms become the item's Value. The item's Length is then
 * recomputed from that Value.
 */
using System.Collections.Generic;

namespace RALVITRA.QRParser
{
    public class ILVItem
    {
        private string _ID;
        private int _Length;
        private string _Value;
        private List<ILVItem> _SubItems;

        public string ID { get => _ID; set => _ID = value; }
        public int Length { get => _Length; set => _Length = value; }
        public string Value { get => _Value; set => _Value = value; }
        public List<ILVItem> SubItems { get => _SubItems; set => _SubItems = value; }

        public override string ToString()
        {
            // Calling ToString has a side effect: Value and Length are overwritten. For example,
            // ID "26" with one sub-item ("00", 3, "abc") yields Value "0003abc", Length 7 and the
            // result "26070003abc".
            if (this.SubItems != null && this.SubItems.Count > 0)
            {
                // The value is rebuilt from the sub-items on every call.
                this.Value = string.Empty;
                foreach (var subItem in this.SubItems)
                {
                    this.Value += subItem.ID + subItem.Length.ToString("D2") + subItem.Value ;
                }

                this.Length = this.Value.Length;
            }

            // The "D2" format pads lengths below 10 to two digits, but lengths of 100 or more
            // print three.
            return this.ID + this.Length.ToString("D2") + this.Value ;
        }

    }
}
