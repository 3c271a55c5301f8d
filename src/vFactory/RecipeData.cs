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

        /// <summary>
        /// A copy with lists of its own, which the Recipe dialog can change and refill.
        /// </summary>
        public static RecipeData transferDataOnly(RecipeData input)
        {
            RecipeData copy = new RecipeData();
            copy.sName = input.sName;
            copy.sJob = input.sJob;
            copy.alTags.AddRange(input.alTags);
            copy.alJobs.AddRange(input.alJobs);
            return copy;
        }
    }
}
