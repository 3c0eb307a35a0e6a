namespace com.dz.ct.business
{
    // Site 1 of the smallsite table.
    public class ZCNCollectManager : SiteCollectManager
    {
        public ZCNCollectManager()
        {
            SiteId = 1;
        }
    }
}
