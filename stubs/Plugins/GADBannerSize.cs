// Stand-in of the ad plug-in's banner sizes.
public enum GADBannerSize
{
    SMART_BANNER
}
