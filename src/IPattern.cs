 /// <summary>
 /// Loads a pattern from text, reports it, and commits or rejects stick changes.
 /// </summary>
 public interface IPattern 
{
    void InitPattern(string patternStr);

    string GetCurrentPattern();

    int GetStickChange();

    void ApplyChange(bool allow);
}
