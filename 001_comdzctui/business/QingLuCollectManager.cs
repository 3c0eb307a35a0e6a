namespace com.dz.ct.business
{
    // Site 3 of the smallsite table.
    public class QingLuCollectManager : SiteCollectManager
    {
        public QingLuCollectManager()
        {
            SiteId = 3;
        }
    }
}
