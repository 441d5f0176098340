// Stand-in for the A* Pathfinding asset: the namespaces that scripts import and use nothing from
// (Pathfinding, Pathfinding.Serialization.JsonFx, Pathfinding.Ionic.Zip). A namespace reaches another
// assembly only through a type in it, so each holds one empty internal class.
namespace Pathfinding.Serialization.JsonFx { static class Imported { } }
namespace Pathfinding.Ionic.Zip { static class Imported { } }
