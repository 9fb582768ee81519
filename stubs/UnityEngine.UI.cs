// Stand-in for Unity's UI package (not Unity's code): the scripts import the namespace and call
// nothing in it.
namespace UnityEngine.UI
{
}
