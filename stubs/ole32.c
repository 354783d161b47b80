/* Stand-in for COM's CoCreateInstance in ole32.dll: gives the stand-in shell of stubs/Shell32.cs. */
#include <mono/metadata/appdomain.h>
#include <mono/metadata/assembly.h>

int CoCreateInstance(void *clsid, void *outer, int context, void *iid, void **unknown)
{
	MonoImage *image = mono_assembly_get_image(mono_assembly_load_with_partial_name("Interop.Shell32", NULL));
	MonoMethod *create = mono_class_get_method_from_name(mono_class_from_name(image, "Shell32", "ShellClass"), "Create", 0);
	*unknown = *(void **)mono_object_unbox(mono_runtime_invoke(create, NULL, NULL, NULL));
	return 0;
}
