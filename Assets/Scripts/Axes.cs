// Which mouse axes turn the view in MouseLookPlus and MouseLookPlusx.
public enum Axes { MouseXandY, MouseX, MouseY }
