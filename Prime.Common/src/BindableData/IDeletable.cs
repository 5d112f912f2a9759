using System.ServiceModel;

namespace Prime.BindableData
{
   /// <summary>
   /// Marks types that report whether they may be deleted.
   /// </summary>
   public interface IDeletable
    {
        /// <summary>
        /// Deletable
        /// </summary>
        /// <value>
        /// The deletable
        /// </value>
        bool Deletable { get; }
    }
}
