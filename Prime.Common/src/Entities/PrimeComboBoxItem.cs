// Written from this repository's callers: the first commit defines no PrimeComboBoxItem.
namespace Prime.Entities
{
    /// <summary>
    /// A plain entry of a combo box list: the value (Id) and the text shown (Name).
    /// </summary>
    public class PrimeComboBoxItem
    {
        public PrimeComboBoxItem(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
