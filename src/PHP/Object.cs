namespace PHP
{
	/// <summary>
	/// The base class of every class compiled from PHP.
	/// </summary>
	public class Object
	{
	}
}

// The compiled code imports these namespaces whether or not it uses them.
namespace PHP.Runtime.ComInterop
{
}
namespace PHP.Runtime.Reflection
{
}
