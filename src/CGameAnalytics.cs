using System;
public class CGameAnalytics
{
    public void SetLevel(byte lv)
    {
        // The level goes to AnalyticsService unchanged.
        AnalyticsService.ReportLevel(lv);
    }
}
