// Blank placeholder: the renderer is not rebuilt, so this shader is only a named handle.
