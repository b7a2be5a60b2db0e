/*
 * BoxView extended with a bindable CornerRadius double that defaults to 0 and binds one-way by
 * default.
 */
namespace Xamarin.Forms
{
	public class RoundedBox : BoxView
	{
		public static readonly BindableProperty CornerRadiusProperty =
			BindableProperty.Create ("CornerRadius", typeof(double), typeof(RoundedBox), default(double), BindingMode.OneWay);

		public double CornerRadius
		{
			get
			{
				return (double)GetValue (CornerRadiusProperty);
			}
			set
			{
				SetValue (CornerRadiusProperty, value);
			}
		}
	}
}
