/*
 * Plain holder pairing a branch Id with its Bezeichnung text.
 */
namespace Prime.Client.HelperClasses
{
    public class BranchListDataProxy
    {
        public string Bezeichnung { get; set; }
        public int Id { get; set; }
    }
}
