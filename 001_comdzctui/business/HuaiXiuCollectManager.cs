namespace com.dz.ct.business
{
    // Site 2 of the smallsite table.
    public class HuaiXiuCollectManager : SiteCollectManager
    {
        public HuaiXiuCollectManager()
        {
            SiteId = 2;
        }
    }
}
