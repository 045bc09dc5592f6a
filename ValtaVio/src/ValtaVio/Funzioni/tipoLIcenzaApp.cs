/*
 * License kinds; demo is 0, so normale is 1 and FREE is 2.
 */
namespace ValtaVio.Funzioni
{
    public enum tipoLIcenzaApp
    {
        demo = 0,
        normale,
        FREE
    }
}
