/// <summary>
/// Contract for a path object that rebuilds itself, fully or partially by flag.
/// </summary>
public interface Ferr2D_IPath
{
    void Build(bool aFullRebuild);
}
