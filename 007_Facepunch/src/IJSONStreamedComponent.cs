/// <summary>
/// Lets a component read and write its own state through a JSONStream.
/// </summary>
public interface IJSONStreamedComponent
{
    void ComponentStreamLoad(JSONStream stream);
    void ComponentStreamSave(JSONStream stream);
}
