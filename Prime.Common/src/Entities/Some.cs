/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
namespace Prime.Entities
{
    public class Some
    {
        public Some()
        {

        }
    }
}
