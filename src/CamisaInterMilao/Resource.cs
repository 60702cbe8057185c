/*
 * Makes the Android-generated resource constants available in the app namespace by inheriting
 * them.
 */
namespace CamisaInterMilao;

public class Resource : _Microsoft.Android.Resource.Designer.ResourceConstant
{

}
