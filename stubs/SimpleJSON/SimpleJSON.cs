// Stand-in for SimpleJSON, written from the game's callers: GameFramework/EffectInfo.cs only imports the namespace, so it holds one empty type.
namespace SimpleJSON
{
    public class JSONNode { }
}
