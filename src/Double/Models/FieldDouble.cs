using System;
using UMKBNeedStuff;

namespace FennoNor.Double.Models
{
    /// <summary>
    /// Adds no members; behaviour and stored value come entirely from FieldsDouble.
    /// </summary>
    public class FieldDouble : FieldsDouble
    {
        public FieldDouble() : base()
        {

        }
    }
}
