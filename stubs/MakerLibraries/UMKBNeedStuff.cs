// Stand-in for the maker's UMKBNeedStuff library: the base type of FieldVarChar, with no member that the project calls.
namespace UMKBNeedStuff
{
    public class fieldsVarchar
    {
    }
}
