// Plain stand-in for a Unity namespace that SpawnBroomba names.
namespace UnityEngine.SceneManagement;
