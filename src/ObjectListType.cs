/*
 * Names 16 cells valued 0 to 15, then Scroll1 at 16 and Scroll2 at 17.
 */
namespace Legioner
{
    public enum ObjectListType
    {
        Cell1,
        Cell2,
        Cell3,
        Cell4,
        Cell5,
        Cell6,
        Cell7,
        Cell8,
        Cell9,
        Cell10,
        Cell11,
        Cell12,
        Cell13,
        Cell14,
        Cell15,
        Cell16,
        Scroll1,
        Scroll2,
    }
}
