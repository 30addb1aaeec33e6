// Stand-in for Spring.NET: Spring.Context.IApplicationContext, the object container the code asks for named objects.
namespace Spring.Context
{
    public interface IApplicationContext
    {
        object GetObject(string name);

        bool ContainsObject(string name);
    }
}
