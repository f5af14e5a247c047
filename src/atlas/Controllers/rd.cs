namespace atlas.Controllers;

/// <summary>
/// One row of three records read together and returned as one object, e.g. an inheritance with
/// the plan and the policy it points at (InheritanceController.GetAllByParentWithDetails).
/// </summary>
public class rd<T1, T2, T3>
{
    public rd(T1 item1, T2 item2, T3 item3)
    {
        Item1 = item1;
        Item2 = item2;
        Item3 = item3;
    }

    public T1 Item1 { get; set; }
    public T2 Item2 { get; set; }
    public T3 Item3 { get; set; }
}
