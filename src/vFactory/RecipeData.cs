using System.Collections;

namespace vFactory
{
    /// <summary>
    /// One recipe: the tags it sets and its jobs, each job a name and one value a tag. sJob is the
    /// job last chosen, "" for none.
    /// </summary>
    public class RecipeData
    {
        public class Job
        {
            public string sName = "";
            public ArrayList alValues = new ArrayList();
        }

        public string sName = "";
        public string sJob = "";
        public bool bFormOK = false;
        public ArrayList alTags = new ArrayList();
        public ArrayList alJobs = new ArrayList();
    }
}
