/*
 * Assembly-level attribute, usable more than once, whose constructor takes a name string.
 */
namespace vc.cppcli.attributes.bw
{
	[System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple=true)]
	internal class CppInlineNamespaceAttribute : System.Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
