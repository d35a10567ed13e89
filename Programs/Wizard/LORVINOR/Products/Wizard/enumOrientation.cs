namespace LORVINOR.Products.Wizard
{
	/// <summary>
	/// Layout Orientation of Imageprovider inside OmniImageGroup
	/// </summary>
    public enum enumOrientation
    {
		///<summary>Horizontal</summary>
        orHorizontal = 0,
		///<summary>Vertical</summary>
        orVertical = 1
    }
}
