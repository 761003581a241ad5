/*
 * Month names numbered from January = 1, so each value matches DateTime.Month.
 */
namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    public enum MonthsInYear
    {
       January = 1, 
       February,
       March,
       April,
       May,
       June,
       July,
       August,
       September,
       October,
       November,
       December
    }
}
