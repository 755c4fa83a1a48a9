namespace CdTurnout { public class TurnoutManager{} public class TurnoutElement{} public enum TurnoutDirection{} public static class CadHelper{} }
