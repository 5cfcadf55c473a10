// Windows Forms and GDI+ under Mono are not safe to use from test classes running at once
// (seen: a font lookup failing while another class built its form), so the tests run one by one.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
