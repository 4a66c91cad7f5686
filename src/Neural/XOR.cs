/*
 * Defines a class XOR whose only member is an empty constructor.
 */
using Neurall;
namespace Neural
{
    class XOR
    {
        public XOR()
        { 
        }
    }
}
