using System.Windows;
using System.Windows.Media;

namespace TALDEZA.LanviNixComponents.Graphic
{
	// Token: 0x020008CA RID: 2250
	public class Descriptor
	{
		// Token: 0x04000B54 RID: 2900
		public string Text;

		// Token: 0x04000B55 RID: 2901
		public Color TextColor;

		// Token: 0x04000B56 RID: 2902
		public int TextSize;

		// Token: 0x04000B57 RID: 2903
		public bool IsBold;

		// Token: 0x04000B58 RID: 2904
		public int ZOrder;

		// Token: 0x04000B59 RID: 2905
		public int CornerRadius;

		// Token: 0x04000B5A RID: 2906
		public Color StrokeColor;

		// Token: 0x04000B5B RID: 2907
		public int StrokeWidth;

		// Token: 0x04000B5C RID: 2908
		public Color Color;

		// Token: 0x04000B5D RID: 2909
		public Color Fill;

		// Token: 0x04000B5E RID: 2910
		public Rect Rect;

		// Token: 0x04000B5F RID: 2911
		public LabelStyle LabelStyle;

		// Token: 0x04000B60 RID: 2912
		public MeterLabelStyle MeterLabelStyle;

		// Token: 0x04000B61 RID: 2913
		public HorizontalAlignment HorizontalAlignment;

		// Token: 0x04000B62 RID: 2914
		public VerticalAlignment VerticalAlignment;

		// Token: 0x04000B63 RID: 2915
		public string Image;

		// Token: 0x04000B64 RID: 2916
		public string Font;

		// Token: 0x04000B65 RID: 2917
		public string FontStyle;

		// Token: 0x04000B66 RID: 2918
		public string ClassName;
	}
}
