// Stand-in for ESBasic: a form that a FormManager keeps under its id.
namespace ESBasic.ObjectManagement.Forms
{
    public interface IManagedForm<TFormId>
    {
        TFormId FormID { get; }
    }
}
