// 002's dictionary is 010's (Quatania.PaletteCivil.TranslationManager, from 010, by a project reference).
global using TranslationManager = Quatania.PaletteCivil.TranslationManager;
