namespace ServerData
{
    /// <summary>
    /// The storage bucket chosen from the remote configuration, with the app, collection, document
    /// and Flurry ids that go with it.
    /// </summary>
    public class BucketDetail
    {
        public string appName;
        public string updatedDate;
        public string collectionName;
        public string docID;
        public string bucketID;
        public string flurryID;

        public BucketDetail(string appName, string updatedDate, string collectionName, string docID, string bucketID, string flurryID)
        {
            this.appName = appName;
            this.updatedDate = updatedDate;
            this.collectionName = collectionName;
            this.docID = docID;
            this.bucketID = bucketID;
            this.flurryID = flurryID;
        }
    }
}
