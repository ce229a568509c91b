// Stand-in for Windows.Foundation of the Windows Runtime, which is not available outside Windows.
// Only the members that the project calls.
namespace Windows.Foundation
{
	public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}
