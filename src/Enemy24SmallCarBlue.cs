/// <summary>
/// Reuses Enemy22SmallCarBlue unchanged; all of its behaviour is inherited.
/// </summary>
public class Enemy24SmallCarBlue : Enemy22SmallCarBlue
{
}
