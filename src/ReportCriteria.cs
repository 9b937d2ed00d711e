using System;
using System.Collections.Generic;

/// <summary>
/// One account period: its number, its inclusive start and end dates (MinValue and MaxValue when
/// open) and its balance items.
/// </summary>
internal sealed class ReportCriteria
{
    private int id;
    private DateTime startDate;
    private DateTime endDate;
    private List<ReportRow> items = new List<ReportRow>();

    public ReportCriteria(int id, DateTime startDate, DateTime endDate)
    {
        this.id = id;
        StartDate(startDate);
        EndDate(endDate);
    }

    public int Id()
    {
        return id;
    }

    public DateTime StartDate()
    {
        return startDate;
    }

    public void StartDate(DateTime value)
    {
        startDate = value;
    }

    public DateTime EndDate()
    {
        return endDate;
    }

    public void EndDate(DateTime value)
    {
        endDate = value;
    }

    public List<ReportRow> Items()
    {
        return items;
    }
}
