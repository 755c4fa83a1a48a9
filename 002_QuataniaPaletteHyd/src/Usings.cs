// 002's dictionary is 010's (Quatania.PaletteCivil.TranslationManager, linked by the project file).
global using TranslationManager = Quatania.PaletteCivil.TranslationManager;
