// Stand-in for the CnControls plug-in: the game only imports its namespace (Inventory.cs), so it holds one empty type.
namespace CnControls
{
    public static class CnInputManager
    {
    }
}
