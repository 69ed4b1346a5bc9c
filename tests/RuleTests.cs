/*
 * Most tests insert rows under a two-letter prefix in which every unwanted row differs from a
 * wanted one in a single field, so a filter that ignores that field lets the row through and
 * changes the result. Amounts are often powers of two, so a wrong total shows which rows were let
 * in. The last two tests check the single placeholder row that comes back in place of an empty
 * result and in place of a failure.
 */
using static TestRows;

// The rules that the jobs rest on: the filters of the procedures behind them, and the service's
// rows for an empty result and for a failure.
public class RuleTests
{
    [Fact]
    public void DateRangeKeepsBothEndsAndLeavesOutOtherDatesAndBranches()
    {
        using var rows = new TestRows("UA");
        // Maturities sit on each side of both ends of June, plus a June loan in another branch:
        // 05-31 and 07-01 fall outside, 06-01 and 06-30 are kept, so both ends of the range count,
        // and UAB is left out.
        foreach (var (branch, client, maturity) in new[] { ("UAA", "C-1", "2024-05-31"), ("UAA", "C-2", "2024-06-01"), ("UAA", "C-3", "2024-06-30"), ("UAA", "C-4", "2024-07-01"), ("UAB", "C-5", "2024-06-15") })
            rows.Insert("Loans", new { ClientId = client, ClientFirstname = "F", ClientLastname = "L", BranchCode = branch, LoanType = "Reloan", ReleaseDate = "2024-01-01", MaturityDate = maturity, Amount = 1m });

        var result = Post("GetBudgetPreparationOutflowReloans", new { BranchCode = "UAA", FromDate = "2024-06-01", ToDate = "2024-06-30" });

        Assert.Equal(["C-2", "C-3"], result.Select(r => r["ClientId"]));
    }

    [Fact]
    public void CollectionsKeepTypesDatesBranchesAndInsuranceApart()
    {
        using var rows = new TestRows("UB");
        // Amounts are powers of two, so any wrong sum shows which rows leaked in: 3.00 would mean
        // the insurance row joined the plain one, and 17.00 the other branch.
        rows.Insert("Collections", new { BranchCode = "UBA", CollectionDate = "2024-03-01", Type = "Regular", Amount = 1m, IsInsurance = false });
        rows.Insert("Collections", new { BranchCode = "UBA", CollectionDate = "2024-03-01", Type = "Regular", Amount = 2m, IsInsurance = true });
        rows.Insert("Collections", new { BranchCode = "UBA", CollectionDate = "2024-03-01", Type = "Penalty", Amount = 4m, IsInsurance = false });
        rows.Insert("Collections", new { BranchCode = "UBA", CollectionDate = "2024-04-01", Type = "Regular", Amount = 8m, IsInsurance = false });
        rows.Insert("Collections", new { BranchCode = "UBB", CollectionDate = "2024-03-01", Type = "Regular", Amount = 16m, IsInsurance = false });
        var range = new { BranchCode = "UBA", FromDate = "2024-03-01", ToDate = "2024-03-31", Type = "Regular" };

        // The same range object serves both budget operations; only the IsInsurance flag separates
        // their answers, 1.00 against 2.00.
        Assert.Equal(["1.00"], Post("BudgetPreparationInflowCollections", range).Select(r => r["Amount"]));
        Assert.Equal(["2.00"], Post("BudgetPreparationInflowCollectionInsurance", range).Select(r => r["Amount"]));
        Assert.Equal(["1.00"], Post("DailyCashFlowInflowCollections", new { BranchCode = "UBA", AsofDate = "2024-03-01", Type = "Regular" }).Select(r => r["Amount"]));
    }

    [Fact]
    public void CashEntriesAndRemittancesKeepKindsAccountsDatesAndBranchesApart()
    {
        using var rows = new TestRows("UC");
        rows.Insert("ChartOfAccounts", new { Code = "UC-1", Description = "Account one" });
        // For each kind the right row has amount 1, 2 or 4, while the wrong account, day and
        // branch carry 100, 200 and 400, so a leak shows up as an extra row or amount in the
        // hundreds.
        foreach (var (kind, amount) in new[] { ("Channel", 1m), ("OtherReceipt", 2m), ("OtherDisbursement", 4m) })
        {
            rows.Insert("CashEntries", new { BranchCode = "UCA", EntryDate = "2024-01-15", ChartOfAccountCode = "UC-1", Kind = kind, Amount = amount });
            rows.Insert("CashEntries", new { BranchCode = "UCA", EntryDate = "2024-01-15", ChartOfAccountCode = "UC-2", Kind = kind, Amount = 100m });
            rows.Insert("CashEntries", new { BranchCode = "UCA", EntryDate = "2024-01-16", ChartOfAccountCode = "UC-1", Kind = kind, Amount = 200m });
            rows.Insert("CashEntries", new { BranchCode = "UCB", EntryDate = "2024-01-15", ChartOfAccountCode = "UC-1", Kind = kind, Amount = 400m });
        }
        // The remittances vary the same three fields, so only CV-1 matches UCA, 2024-01-15 and
        // UC-1.
        foreach (var (branch, date, code, cv) in new[] { ("UCA", "2024-01-15", "UC-1", "CV-1"), ("UCA", "2024-01-15", "UC-2", "CV-2"), ("UCA", "2024-01-16", "UC-1", "CV-3"), ("UCB", "2024-01-15", "UC-1", "CV-4") })
            rows.Insert("RemittanceRequests", new { BranchCode = branch, RequestDate = date, ChartOfAccountCode = code, ClientFirstName = "F", ClientLastName = "L", Amount = 1m, CV = cv });
        var day = new { BranchCode = "UCA", AsofDate = "2024-01-15", ChartOfAccountCode = "UC-1" };

        Assert.Equal(["1.00"], Post("DailyCashflowChannelAmount", day).Select(r => r["Amount"]));
        Assert.Equal(["2.00"], Post("DailyCashFlowOtherReceipts", day).Select(r => r["Amount"]));
        Assert.Equal(["4.00"], Post("DailyCashFlowOtherDisbursements", day).Select(r => r["Amount"]));
        Assert.Equal(["CV-1"], Post("GetRemcoRequest", day).Select(r => r["CV"]));
    }

    [Fact]
    public void LoansKeepNewAndReloansDatesAndBranchesApart()
    {
        using var rows = new TestRows("UD");
        // Six loans with amounts 1 to 32 cover both types on two days in two branches; only one
        // New and one Reloan match UDA on 2024-01-15, and since both belong to employee UD-1, a
        // missing type filter would give 3.00.
        foreach (var (branch, type, released, amount) in new[] { ("UDA", "New", "2024-01-15", 1m), ("UDA", "Reloan", "2024-01-15", 2m), ("UDA", "New", "2024-01-16", 4m), ("UDA", "Reloan", "2024-01-16", 8m), ("UDB", "New", "2024-01-15", 16m), ("UDB", "Reloan", "2024-01-15", 32m) })
            rows.Insert("Loans", new { ClientId = "C-1", ClientFirstname = "F", ClientLastname = "L", EmployeeIdNo = "UD-1", BranchCode = branch, LoanType = type, ReleaseDate = released, MaturityDate = "2024-12-31", Amount = amount });
        var day = new { BranchCode = "UDA", AsofDate = "2024-01-15" };

        Assert.Equal(["1.00"], Post("DailyCashFlowOutflowNewLoans", day).Select(r => r["Amount"]));
        Assert.Equal(["2.00"], Post("DailyCashFlowOutflowReLoans", day).Select(r => r["Amount"]));
    }

    [Fact]
    public void BranchWithNoRowsGivesTheNoDataRow()
    {
        // Nothing is inserted, so branch UEA has no loans in the year asked for.
        using var rows = new TestRows("UE");

        var result = Post("GetBudgetPreparationOutflowReloans", new { BranchCode = "UEA", FromDate = "2024-01-01", ToDate = "2024-12-31" });

        // The answer is one placeholder row rather than an empty list: No data available in
        // EmployeeIdNo and an empty string in every other field.
        Assert.Equal([Row(new { ChartOfAccountCode = "", ClientId = "", ClientName = "", EmployeeIdNo = "No data available", EmployeeName = "", LoanAmount = "", MaturityDate = "" })], result);
    }

    [Fact]
    public void DateThatIsNotADateGivesTheFailureRowWithTheMessage()
    {
        // No TestRows here: AsofDate is not a date, so the call is expected to fail before any row
        // matters.
        var result = Post("GetRemcoRequest", new { BranchCode = "UFA", AsofDate = "15th of never", ChartOfAccountCode = "UF-1" });

        var row = Assert.Single(result);
        // The failure row puts the no-data text in ClientFirstName and the error message, which
        // must mention DateTime, in ClientMiddleName, while every remaining field is empty.
        Assert.Equal("No data available", row["ClientFirstName"]);
        Assert.Contains("DateTime", row["ClientMiddleName"]);
        Assert.All(new[] { "ClientLastName", "ClientAddress", "ClientContactNo", "Amount", "CV" }, field => Assert.Equal("", row[field]));
    }
}
