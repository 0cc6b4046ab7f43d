/*
 * Holds a graphic's text, colours, geometry, styles and string names in plain public fields with
 * no checks, so any field left unset keeps its zero default.
 */
using System.Windows;
using System.Windows.Media;

namespace TALDEZA.LanviNixComponents.Graphic
{
	public class Descriptor
	{
		public string Text;

		public Color TextColor;

		public int TextSize;

		public bool IsBold;

		public int ZOrder;

		public int CornerRadius;

		public Color StrokeColor;

		public int StrokeWidth;

		public Color Color;

		public Color Fill;

		public Rect Rect;

		public LabelStyle LabelStyle;

		public MeterLabelStyle MeterLabelStyle;

		/// <summary>
		/// Resolves to the Graphic namespace enum rather than the System.Windows one, so its
		/// default is Left.
		/// </summary>
		public HorizontalAlignment HorizontalAlignment;

		public VerticalAlignment VerticalAlignment;

		public string Image;

		public string Font;

		public string FontStyle;

		public string ClassName;
	}
}
