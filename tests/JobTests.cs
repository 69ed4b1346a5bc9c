/*
 * Each test inserts a few rows whose IDs, codes or branch codes start with the test's own
 * two-letter prefix, calls one operation through Post, and compares the rows that come back, as
 * strings keyed by field name, with rows built by Row. Operations called with an empty object can
 * hand back rows other than the test's, so their results are narrowed to the prefix before the
 * comparison. Operations that take a branch code are given a branch made up for the test instead.
 * Assert.Equal compares the sequences in order, so the order in which an operation lists its rows
 * is part of what each test checks.
 */
using static TestRows;

// One test for each of the service's operations: rows put into MariaDB come back through nginx,
// the ASP.NET host, the service and the SQL Server stand-in, field by field.
public class JobTests
{
    [Fact]
    public void GetAllArea()
    {
        using var rows = new TestRows("TA");
        rows.Insert("Areas", new { ID = "TA1", Name = "North" });
        rows.Insert("Areas", new { ID = "TA2", Name = "South" });

        // The empty object means the operation is called without parameters; the Where keeps only
        // IDs starting with TA, so areas inserted by anything else do not break the comparison.
        var result = Post("GetAllArea", new { }).Where(r => r["ID"].StartsWith("TA"));

        Assert.Equal([Row(new { ID = "TA1", Name = "North" }), Row(new { ID = "TA2", Name = "South" })], result);
    }

    [Fact]
    public void GetAllBranch()
    {
        using var rows = new TestRows("TB");
        // Both branches point at this area through AreaID; the expected rows show the area's Name,
        // Central, as AreaName and carry no AreaID, so the operation must join each branch to its
        // area.
        rows.Insert("Areas", new { ID = "TB1", Name = "Central" });
        rows.Insert("Branches", new { BranchCode = "TBA", BranchName = "Alpha", AreaID = "TB1", Address = "1 Main St", Latitude = 14.5995m, Longitude = 120.9842m });
        rows.Insert("Branches", new { BranchCode = "TBB", BranchName = "Beta", AreaID = "TB1", Address = "2 Side St", Latitude = 10.3157m, Longitude = 123.8854m });

        var result = Post("GetAllBranch", new { }).Where(r => r["BranchCode"].StartsWith("TB"));

        // Coordinates come back as text with six decimal places, 14.5995 as 14.599500 and 120.9842
        // as 120.984200, so the test pins the number of decimals as well as the value.
        Assert.Equal([
            Row(new { Address = "1 Main St", AreaName = "Central", BranchCode = "TBA", BranchName = "Alpha", Latitude = "14.599500", Longitude = "120.984200" }),
            Row(new { Address = "2 Side St", AreaName = "Central", BranchCode = "TBB", BranchName = "Beta", Latitude = "10.315700", Longitude = "123.885400" }),
        ], result);
    }

    [Fact]
    public void GetAllChannel()
    {
        using var rows = new TestRows("TC");
        rows.Insert("ChartOfAccounts", new { Code = "TC-1", Description = "Cash on hand" });
        rows.Insert("ChartOfAccounts", new { Code = "TC-2", Description = "Cash in bank" });
        // Both channels share branch TCA and differ only in their account code; each expected row
        // takes its Description from the matching ChartOfAccounts row, so TC-1 gives Cash on hand.
        rows.Insert("Channels", new { BranchCode = "TCA", ChartOfAccountCode = "TC-1" });
        rows.Insert("Channels", new { BranchCode = "TCA", ChartOfAccountCode = "TC-2" });

        var result = Post("GetAllChannel", new { }).Where(r => r["BranchCode"].StartsWith("TC"));

        Assert.Equal([
            Row(new { BranchCode = "TCA", ChartOfAccountCode = "TC-1", Description = "Cash on hand" }),
            Row(new { BranchCode = "TCA", ChartOfAccountCode = "TC-2", Description = "Cash in bank" }),
        ], result);
    }

    [Fact]
    public void GetAllChartOfAccount()
    {
        using var rows = new TestRows("TD");
        rows.Insert("ChartOfAccounts", new { Code = "TD-1", Description = "Loans receivable" });
        rows.Insert("ChartOfAccounts", new { Code = "TD-2", Description = "Interest income" });

        // The filter is on Code rather than on an ID field, since account rows are keyed by their
        // code, here TD-1 and TD-2.
        var result = Post("GetAllChartOfAccount", new { }).Where(r => r["Code"].StartsWith("TD"));

        Assert.Equal([Row(new { Code = "TD-1", Description = "Loans receivable" }), Row(new { Code = "TD-2", Description = "Interest income" })], result);
    }

    [Fact]
    public void GetAllEmployee()
    {
        using var rows = new TestRows("TE");
        rows.Insert("Employees", new { EmployeeIdNo = "TE-1", Firstname = "Ana", Middlename = "Bautista", Lastname = "Cruz", Position = "Loan Officer", EmailAddress = "ana@example.com", ContactNumber = "09170000001", BranchCode = "TEA" });
        // Ben is stored with a null Middlename, which the expected row below shows as an empty
        // string rather than as a missing key.
        rows.Insert("Employees", new { EmployeeIdNo = "TE-2", Firstname = "Ben", Middlename = (string)null, Lastname = "Diaz", Position = "Cashier", EmailAddress = "ben@example.com", ContactNumber = "09170000002", BranchCode = "TEA" });

        var result = Post("GetAllEmployee", new { }).Where(r => r["BranchCode"].StartsWith("TE"));

        Assert.Equal([
            Row(new { BranchCode = "TEA", ContactNumber = "09170000001", EmailAddress = "ana@example.com", EmployeeIdNo = "TE-1", Firstname = "Ana", Lastname = "Cruz", Middlename = "Bautista", Position = "Loan Officer" }),
            Row(new { BranchCode = "TEA", ContactNumber = "09170000002", EmailAddress = "ben@example.com", EmployeeIdNo = "TE-2", Firstname = "Ben", Lastname = "Diaz", Middlename = "", Position = "Cashier" }),
        ], result);
    }

    [Fact]
    public void GetBudgetPreparationOutflowReloans()
    {
        using var rows = new TestRows("TF");
        rows.Insert("Employees", new { EmployeeIdNo = "TF-1", Firstname = "Ana", Middlename = "B", Lastname = "Cruz", BranchCode = "TFA" });
        // C-1 has LoanType New and C-2 Reloan, yet both are expected back, so this operation picks
        // loans by branch and by a MaturityDate inside FromDate to ToDate, not by type; both
        // release dates fall outside June and play no part.
        rows.Insert("Loans", new { ClientId = "C-1", ClientFirstname = "Carl", ClientMiddlename = "D", ClientLastname = "Eve", EmployeeIdNo = "TF-1", BranchCode = "TFA", ChartOfAccountCode = "1100", LoanType = "New", ReleaseDate = "2024-01-10", MaturityDate = "2024-06-15", Amount = 1000.50m });
        rows.Insert("Loans", new { ClientId = "C-2", ClientFirstname = "Dan", ClientLastname = "Fox", EmployeeIdNo = "TF-1", BranchCode = "TFA", ChartOfAccountCode = "1200", LoanType = "Reloan", ReleaseDate = "2024-02-10", MaturityDate = "2024-06-20", Amount = 500m });

        var result = Post("GetBudgetPreparationOutflowReloans", new { BranchCode = "TFA", FromDate = "2024-06-01", ToDate = "2024-06-30" });

        // ClientName and EmployeeName join first, middle and last names with single spaces, so Dan
        // with no middle name gives Dan Fox; EmployeeName comes from the Employees row matched on
        // TF-1, and amounts get two decimals, 500 becoming 500.00.
        Assert.Equal([
            Row(new { ChartOfAccountCode = "1100", ClientId = "C-1", ClientName = "Carl D Eve", EmployeeIdNo = "TF-1", EmployeeName = "Ana B Cruz", LoanAmount = "1000.50", MaturityDate = "2024-06-15" }),
            Row(new { ChartOfAccountCode = "1200", ClientId = "C-2", ClientName = "Dan Fox", EmployeeIdNo = "TF-1", EmployeeName = "Ana B Cruz", LoanAmount = "500.00", MaturityDate = "2024-06-20" }),
        ], result);
    }

    [Fact]
    public void BudgetPreparationInflowCollections()
    {
        using var rows = new TestRows("TG");
        // The two collections on 2024-03-01 are summed into one row, 100 + 50.25 = 150.25, while
        // the one on 2024-03-02 stands alone as 75.00.
        rows.Insert("Collections", new { BranchCode = "TGA", CollectionDate = "2024-03-01", Type = "Regular", Amount = 100m });
        rows.Insert("Collections", new { BranchCode = "TGA", CollectionDate = "2024-03-01", Type = "Regular", Amount = 50.25m });
        rows.Insert("Collections", new { BranchCode = "TGA", CollectionDate = "2024-03-02", Type = "Regular", Amount = 75m });

        var result = Post("BudgetPreparationInflowCollections", new { BranchCode = "TGA", FromDate = "2024-03-01", ToDate = "2024-03-31", Type = "Regular" });

        // The result calls the date field Date, not CollectionDate, and the order-sensitive
        // comparison expects the earlier date first.
        Assert.Equal([Row(new { Amount = "150.25", Date = "2024-03-01", Type = "Regular" }), Row(new { Amount = "75.00", Date = "2024-03-02", Type = "Regular" })], result);
    }

    [Fact]
    public void BudgetPreparationInflowCollectionInsurance()
    {
        using var rows = new TestRows("TH");
        // These rows set IsInsurance, which the plain collections test leaves unset; the two on
        // 2024-03-05 add up to 20 + 30 = 50.00, and 15.50 on 2024-03-09 keeps its own row.
        rows.Insert("Collections", new { BranchCode = "THA", CollectionDate = "2024-03-05", Type = "Life", Amount = 20m, IsInsurance = true });
        rows.Insert("Collections", new { BranchCode = "THA", CollectionDate = "2024-03-05", Type = "Life", Amount = 30m, IsInsurance = true });
        rows.Insert("Collections", new { BranchCode = "THA", CollectionDate = "2024-03-09", Type = "Life", Amount = 15.50m, IsInsurance = true });

        var result = Post("BudgetPreparationInflowCollectionInsurance", new { BranchCode = "THA", FromDate = "2024-03-01", ToDate = "2024-03-31", Type = "Life" });

        Assert.Equal([Row(new { Amount = "50.00", Date = "2024-03-05", Type = "Life" }), Row(new { Amount = "15.50", Date = "2024-03-09", Type = "Life" })], result);
    }

    [Fact]
    public void DailyCashFlowInflowCollections()
    {
        using var rows = new TestRows("TI");
        rows.Insert("Collections", new { BranchCode = "TIA", CollectionDate = "2024-01-15", Type = "Regular", Amount = 120m });
        rows.Insert("Collections", new { BranchCode = "TIA", CollectionDate = "2024-01-15", Type = "Regular", Amount = 80.75m });

        // Only AsofDate is given in place of a range, and the expected row has no date field: 120
        // + 80.75 make a single row of 200.75 for the day.
        var result = Post("DailyCashFlowInflowCollections", new { BranchCode = "TIA", AsofDate = "2024-01-15", Type = "Regular" });

        Assert.Equal([Row(new { Amount = "200.75", Type = "Regular" })], result);
    }

    [Fact]
    public void DailyCashflowChannelAmount()
    {
        using var rows = new TestRows("TJ");
        rows.Insert("ChartOfAccounts", new { Code = "TJ-1", Description = "Bank deposit" });
        rows.Insert("CashEntries", new { BranchCode = "TJA", EntryDate = "2024-01-15", ChartOfAccountCode = "TJ-1", Kind = "Channel", Amount = 300m });
        // Unlike collections, two entries for the same account and day are not summed: 300.00 and
        // 125.40 come back as separate rows, each with the account's Description as
        // ChartOfAccountDescription.
        rows.Insert("CashEntries", new { BranchCode = "TJA", EntryDate = "2024-01-15", ChartOfAccountCode = "TJ-1", Kind = "Channel", Amount = 125.40m });

        var result = Post("DailyCashflowChannelAmount", new { BranchCode = "TJA", AsofDate = "2024-01-15", ChartOfAccountCode = "TJ-1" });

        Assert.Equal([Row(new { Amount = "300.00", ChartOfAccountDescription = "Bank deposit" }), Row(new { Amount = "125.40", ChartOfAccountDescription = "Bank deposit" })], result);
    }

    [Fact]
    public void GetRemcoRequest()
    {
        using var rows = new TestRows("TK");
        rows.Insert("RemittanceRequests", new { BranchCode = "TKA", RequestDate = "2024-01-15", ChartOfAccountCode = "TK-1", ClientFirstName = "Carl", ClientMiddleName = "D", ClientLastName = "Eve", ClientAddress = "3 Hill Rd", ClientContactNo = "0918", Amount = 2500m, CV = "CV-001" });
        // Dan has no middle name, which comes back as an empty ClientMiddleName; 999.99 keeps its
        // cents and 2500 is written as 2500.00.
        rows.Insert("RemittanceRequests", new { BranchCode = "TKA", RequestDate = "2024-01-15", ChartOfAccountCode = "TK-1", ClientFirstName = "Dan", ClientLastName = "Fox", ClientAddress = "4 Lake Rd", ClientContactNo = "0919", Amount = 999.99m, CV = "CV-002" });

        var result = Post("GetRemcoRequest", new { BranchCode = "TKA", AsofDate = "2024-01-15", ChartOfAccountCode = "TK-1" });

        Assert.Equal([
            Row(new { Amount = "2500.00", CV = "CV-001", ClientAddress = "3 Hill Rd", ClientContactNo = "0918", ClientFirstName = "Carl", ClientLastName = "Eve", ClientMiddleName = "D" }),
            Row(new { Amount = "999.99", CV = "CV-002", ClientAddress = "4 Lake Rd", ClientContactNo = "0919", ClientFirstName = "Dan", ClientLastName = "Fox", ClientMiddleName = "" }),
        ], result);
    }

    [Fact]
    public void DailyCashFlowOtherReceipts()
    {
        using var rows = new TestRows("TL");
        rows.Insert("ChartOfAccounts", new { Code = "TL-1", Description = "Miscellaneous income" });
        // Entries of kind OtherReceipt are listed one per row like channel amounts, 40.00 and
        // 60.10, rather than summed.
        rows.Insert("CashEntries", new { BranchCode = "TLA", EntryDate = "2024-01-15", ChartOfAccountCode = "TL-1", Kind = "OtherReceipt", Amount = 40m });
        rows.Insert("CashEntries", new { BranchCode = "TLA", EntryDate = "2024-01-15", ChartOfAccountCode = "TL-1", Kind = "OtherReceipt", Amount = 60.10m });

        var result = Post("DailyCashFlowOtherReceipts", new { BranchCode = "TLA", AsofDate = "2024-01-15", ChartOfAccountCode = "TL-1" });

        Assert.Equal([Row(new { Amount = "40.00", ChartOfAccountDescription = "Miscellaneous income" }), Row(new { Amount = "60.10", ChartOfAccountDescription = "Miscellaneous income" })], result);
    }

    [Fact]
    public void DailyCashFlowOtherDisbursements()
    {
        using var rows = new TestRows("TM");
        rows.Insert("ChartOfAccounts", new { Code = "TM-1", Description = "Office supplies" });
        // Same shape as other receipts but for kind OtherDisbursement; 22.30 keeps its trailing
        // zero in the text.
        rows.Insert("CashEntries", new { BranchCode = "TMA", EntryDate = "2024-01-15", ChartOfAccountCode = "TM-1", Kind = "OtherDisbursement", Amount = 15m });
        rows.Insert("CashEntries", new { BranchCode = "TMA", EntryDate = "2024-01-15", ChartOfAccountCode = "TM-1", Kind = "OtherDisbursement", Amount = 22.30m });

        var result = Post("DailyCashFlowOtherDisbursements", new { BranchCode = "TMA", AsofDate = "2024-01-15", ChartOfAccountCode = "TM-1" });

        Assert.Equal([Row(new { Amount = "15.00", ChartOfAccountDescription = "Office supplies" }), Row(new { Amount = "22.30", ChartOfAccountDescription = "Office supplies" })], result);
    }

    [Fact]
    public void DailyCashFlowOutflowNewLoans()
    {
        using var rows = new TestRows("TN");
        rows.Insert("Employees", new { EmployeeIdNo = "TN-1", Firstname = "Ana", Middlename = "B", Lastname = "Cruz", BranchCode = "TNA" });
        rows.Insert("Employees", new { EmployeeIdNo = "TN-2", Firstname = "Ben", Lastname = "Diaz", BranchCode = "TNA" });
        // New loans are grouped by employee: TN-1 has 1000 + 500.50 = 1500.50 and TN-2 has 700.00,
        // and Ben's missing middle name yields Ben Diaz.
        rows.Insert("Loans", new { ClientId = "C-1", ClientFirstname = "Carl", ClientLastname = "Eve", EmployeeIdNo = "TN-1", BranchCode = "TNA", LoanType = "New", ReleaseDate = "2024-01-15", MaturityDate = "2024-07-15", Amount = 1000m });
        rows.Insert("Loans", new { ClientId = "C-2", ClientFirstname = "Dan", ClientLastname = "Fox", EmployeeIdNo = "TN-1", BranchCode = "TNA", LoanType = "New", ReleaseDate = "2024-01-15", MaturityDate = "2024-07-15", Amount = 500.50m });
        rows.Insert("Loans", new { ClientId = "C-3", ClientFirstname = "Eli", ClientLastname = "Gold", EmployeeIdNo = "TN-2", BranchCode = "TNA", LoanType = "New", ReleaseDate = "2024-01-15", MaturityDate = "2024-07-15", Amount = 700m });

        var result = Post("DailyCashFlowOutflowNewLoans", new { BranchCode = "TNA", AsofDate = "2024-01-15" });

        Assert.Equal([Row(new { Amount = "1500.50", EmployeeIdNo = "TN-1", EmployeeName = "Ana B Cruz" }), Row(new { Amount = "700.00", EmployeeIdNo = "TN-2", EmployeeName = "Ben Diaz" })], result);
    }

    [Fact]
    public void DailyCashFlowOutflowReLoans()
    {
        using var rows = new TestRows("TO");
        rows.Insert("Employees", new { EmployeeIdNo = "TO-1", Firstname = "Ana", Middlename = "B", Lastname = "Cruz", BranchCode = "TOA" });
        rows.Insert("Employees", new { EmployeeIdNo = "TO-2", Firstname = "Ben", Lastname = "Diaz", BranchCode = "TOA" });
        // Same grouping for LoanType Reloan; each employee here has one loan, so the amounts pass
        // through unchanged as 2000.00 and 850.25.
        rows.Insert("Loans", new { ClientId = "C-1", ClientFirstname = "Carl", ClientLastname = "Eve", EmployeeIdNo = "TO-1", BranchCode = "TOA", LoanType = "Reloan", ReleaseDate = "2024-01-15", MaturityDate = "2024-07-15", Amount = 2000m });
        rows.Insert("Loans", new { ClientId = "C-2", ClientFirstname = "Dan", ClientLastname = "Fox", EmployeeIdNo = "TO-2", BranchCode = "TOA", LoanType = "Reloan", ReleaseDate = "2024-01-15", MaturityDate = "2024-07-15", Amount = 850.25m });

        var result = Post("DailyCashFlowOutflowReLoans", new { BranchCode = "TOA", AsofDate = "2024-01-15" });

        Assert.Equal([Row(new { Amount = "2000.00", EmployeeIdNo = "TO-1", EmployeeName = "Ana B Cruz" }), Row(new { Amount = "850.25", EmployeeIdNo = "TO-2", EmployeeName = "Ben Diaz" })], result);
    }
}
