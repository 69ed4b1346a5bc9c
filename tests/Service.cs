using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using MySqlConnector;

// The service as a user reaches it (nginx on 127.0.0.1:8080, started by run.sh), and MariaDB's
// tables, where each test puts rows of its own: every branch code, area id and account code it
// uses starts with its prefix, and its rows are removed before and after it runs.
sealed class TestRows : IDisposable
{
    static readonly HttpClient http = new() { BaseAddress = new Uri("http://127.0.0.1:8080/ZENSANIAService.svc/"), Timeout = TimeSpan.FromSeconds(60) };
    const string Database = "Server=127.0.0.1;User ID=cmtrmf;Password=cmtrmf-local;Database=cmtrmf";
    readonly string prefix;

    public TestRows(string prefix)
    {
        this.prefix = prefix;
        Clear();
    }

    public void Dispose() => Clear();

    void Clear()
    {
        foreach (var (table, column) in new[] { ("Areas", "ID"), ("Branches", "BranchCode"), ("ChartOfAccounts", "Code"), ("Channels", "BranchCode"), ("Employees", "BranchCode"), ("Loans", "BranchCode"), ("Collections", "BranchCode"), ("CashEntries", "BranchCode"), ("RemittanceRequests", "BranchCode") })
            Execute($"DELETE FROM {table} WHERE {column} LIKE CONCAT(@prefix, '%')", ("@prefix", prefix));
    }

    // Inserts one row: the columns are the properties of values, each sent as a parameter.
    public void Insert(string table, object values)
    {
        var columns = values.GetType().GetProperties();
        Execute($"INSERT INTO {table} ({string.Join(", ", columns.Select(c => c.Name))}) VALUES ({string.Join(", ", columns.Select(c => "@" + c.Name))})",
            columns.Select(c => ("@" + c.Name, c.GetValue(values))).ToArray());
    }

    static void Execute(string sql, params (string Name, object Value)[] parameters)
    {
        using var connection = new MySqlConnection(Database);
        connection.Open();
        using var command = new MySqlCommand(sql, connection);
        foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
        command.ExecuteNonQuery();
    }

    // A row as the service returns it: field name to text.
    public static Dictionary<string, string> Row(object fields) =>
        fields.GetType().GetProperties().ToDictionary(p => p.Name, p => (string)p.GetValue(fields));

    public static List<Dictionary<string, string>> Post(string operation, object body)
    {
        var response = http.PostAsync(operation, new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json")).Result;
        response.EnsureSuccessStatusCode();
        return response.Content.ReadFromJsonAsync<List<Dictionary<string, string>>>().Result;
    }
}
