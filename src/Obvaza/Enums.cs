/*
 * Declares two internal enums, one with four ordered members and one with two.
 */
namespace Obvaza
{
    enum Tier
    {
        First,
        Second,
        Third,
        Fourth,
    }
    
    enum Phase
    {
        Off,
        On,
    }
}
