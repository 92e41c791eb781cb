namespace OpenGL_on_a_Windows_Form {

}
