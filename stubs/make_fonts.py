#!/usr/bin/python3
"""Stand-in for the legacy fonts LTibetan, LTibetan Greek, LTibetanColorado and Chanakya.

They are the user's and can't be had. Form1 picks the text to convert by these family names, so
this writes copies of DejaVu Sans (Debian's fonts-dejavu-core) with the family name rewritten and
installs them in ~/.fonts, where fontconfig finds them. Run it with Debian's python3, which has
python3-fonttools.
"""
import os
import subprocess

from fontTools.ttLib import TTFont

SOURCE = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"
FOLDER = os.path.expanduser("~/.fonts")

os.makedirs(FOLDER, exist_ok=True)
for family in ("LTibetan", "LTibetan Greek", "LTibetanColorado", "Chanakya"):
    font = TTFont(SOURCE)
    for record in font["name"].names:
        if record.nameID in (1, 3, 4, 16):
            record.string = family
        elif record.nameID == 6:
            record.string = family.replace(" ", "")
    font.save(os.path.join(FOLDER, family.replace(" ", "") + ".ttf"))
subprocess.run(["fc-cache", "-f", FOLDER], check=True)
