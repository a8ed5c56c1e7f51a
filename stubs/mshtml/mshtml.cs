// Stand-in for the Microsoft.mshtml interop assembly (Windows' MSHTML type library,
// Internet Explorer's document model): only the members that Web-Thumb uses.
namespace mshtml
{
	public interface IHTMLElement
	{
	}

	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }
	}
}
