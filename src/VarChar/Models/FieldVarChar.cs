/*
 * Subclasses fieldsVarchar without adding members, so all behaviour comes from the base.
 */
using Newtonsoft.Json;
using UMKBNeedStuff;

namespace FennoNor.VarChar.Models
{
    public class FieldVarChar : fieldsVarchar
    {
        public FieldVarChar() : base()
        {

        }
    }
}
