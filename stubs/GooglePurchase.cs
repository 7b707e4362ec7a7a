// Stand-in for the Google Play billing plug-in's purchase.
public class GooglePurchase
{
	public string productId;

	public override string ToString()
	{
		return "GooglePurchase " + productId;
	}
}
