// Working replacement for Entitas' Feature (global namespace): a plain Systems without visual debugging.
public class Feature : Entitas.Systems
{
    public Feature()
    {
    }

    public Feature(string name)
    {
    }
}
