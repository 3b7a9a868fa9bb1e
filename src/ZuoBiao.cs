/// <summary>
/// Plain holder of three ints. The two-argument constructor sets z to 0, and ToString prints only x
/// and y, as in "(1,2)".
/// </summary>
public class ZuoBiao
{
    public int x;
    public int y;
    public int z;

    public ZuoBiao(int x, int y)
    {
        this.x = x;
        this.y = y;
        this.z = 0;
    }

    public ZuoBiao(int x, int y, int z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public override string ToString()
    {
        return "(" + x + "," + y + ")";
    }
}
