/// <summary>
/// Inspector field of the store button: the pack number 0..5.
/// </summary>
public partial class iOS_BuyButton
{
	public int Num;
}
