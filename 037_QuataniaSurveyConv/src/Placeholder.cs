namespace Quatania.SurveyConv { }
