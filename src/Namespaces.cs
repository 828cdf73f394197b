// Namespaces that first-commit files import without needing a type from them.
namespace SAO.Resource { }
namespace SAO.Game.Cursor { }
namespace SAO.Game.BuffUI { }
namespace Modules.SaoError { }
