namespace QuataniaIng.IDSEditorUI { }
