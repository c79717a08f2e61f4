/*
 * An empty class that holds no state and does nothing when constructed.
 */
namespace DATA
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
