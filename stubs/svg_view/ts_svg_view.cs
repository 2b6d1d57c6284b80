// Stand-in for an SVG viewer: WPF cannot draw SVG and no served package does, so this shows the
// SVG markup as text instead of the picture.
using ns_wpf_ex;

namespace ns_svg_view
{
	public static class ts_svg_view
	{
		public static void show(string markup)
		{
			ts_wpf_tools.prompt(ref markup, "SVG", "Das Bild kann hier nicht gezeichnet werden; sein SVG-Text:", true, f => f.edt_prompt.IsReadOnly = true);
		}
	}
}
